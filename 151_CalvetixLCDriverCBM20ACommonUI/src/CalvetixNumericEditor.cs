/*
 * A WinForms numeric text box built on UltraTextEditor that holds a boxed Int32, Decimal or Double
 * in a backing field and moves it to and from the displayed text. Setting Value formats the number
 * into Text through SetText. Reading Value parses Text again through UpdateValue, so between reads
 * the typed text decides the value. MaskInput sets how many fractional digits a Double shows and
 * the step size that range errors report. ValidateValue checks the current value against a range
 * the caller supplies in the same numeric type and reports failures through an ErrorProvider.
 * Leaving the control pads or rounds the Double text to the mask's digit count.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI.Properties;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// Text is what the user edits. _value is the last parsed or assigned number, and it becomes
    /// null when Text fails to parse as the current NumericType.
    /// </summary>
    public class CalvetixNumericEditor : UltraTextEditor
    {
        #region Fields
        /// <summary>
        /// This is the starting value of _maskDigit. The constructor assigns MaskInput an empty
        /// string, which replaces it with 0, so it only holds before that assignment runs.
        /// </summary>
        private static readonly int MAX_DIGIT  = 15;
        /// <summary>
        /// A number that contains exactly one decimal separator splits into two pieces at it, e.g.
        /// "12.34" gives "12" and "34".
        /// </summary>
        private static readonly int DIGIT_COUNT = 2;
        private static readonly int TEN        = 10;
        /// <summary>
        /// Holds the fractional digit count taken from MaskInput. It drives Double formatting with
        /// f{digits}, the rounding, and the step shown in range errors.
        /// </summary>
        private Int32 _maskDigit               = MAX_DIGIT;
        private String _maskInput              = string.Empty;
        /// <summary>
        /// The current-culture separator is used to count digits in Double.ToString output, because
        /// that output is formatted for the current culture.
        /// </summary>
        private String _numberDecimalSeparator = string.Empty;
        private object _value;
        /// <summary>
        /// MaskInput is read with the invariant '.' separator whatever the culture, so a mask like
        /// "0.00" means two digits everywhere.
        /// </summary>
        private String InvaliantNumberDecimalSeparator = CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public CalvetixNumericEditor()
            : base()
        {
            // This call must come first because it creates _errorProvider, which ErrorText and the
            // validation methods write to.
            InitializeComponent();

            // The culture is captured once, so a later culture change does not update the
            // separator that GetDigit uses for values.
            CultureInfo culture = CultureInfo.CurrentCulture;
            _numberDecimalSeparator = culture.NumberFormat.NumberDecimalSeparator;

            this.PromptChar = ' ';
            this.NumericType = NumericType.Integer;
            this.TabNavigation = MaskedEditTabNavigation.NextControl;
            // An empty mask sets _maskDigit to 0, so a Double shows no fractional digits until
            // MaskInput is assigned.
            this.MaskInput = String.Empty;
            this.IsShowStepInError = true;

            _value = null;

            // 値表示を右寄せ
            this.Appearance.TextHAlign = HAlign.Right;
       }
        #endregion

        #region Public properties

        [DefaultValue(typeof(NumericType), "Integer")]
        public NumericType NumericType { get; set; }

        [Browsable(true)]
        public object Value
        {
            get
            {
                // Each read parses Text again. It can change _value, rewrite Text in its parsed
                // form and clear the error text. Text that fails to parse makes the read return
                // null.
                UpdateValue();

                return _value;
            }
            set
            {
                // The value is stored as given and then formatted. If its boxed type does not
                // match NumericType, SetText discards it and clears the text. For example, an
                // Int32 assigned while NumericType is Double reads back as null.
                _value = value;

                SetText();
            }
        }

        [DefaultValue('_')]
        public Char PromptChar { get; set; }

        [DefaultValue(MaskedEditTabNavigation.NextSection)]
        public MaskedEditTabNavigation TabNavigation { get; set; }

        [DefaultValue("")]
        public string MaskInput
        {
            get 
            {
                return _maskInput;
            }
            set 
            {
                // The mask text is stored before it is parsed. A mask that GetDigit rejects
                // therefore stays in _maskInput while _maskDigit keeps its previous value.
                _maskInput = value;

                if (!string.IsNullOrEmpty(this.MaskInput))
                {
                    try
                    {
                        // Counts the digits after the invariant separator: "0.000" gives 3, "000"
                        // gives 0, and text with two separators throws.
                        _maskDigit = GetDigit(_maskInput, InvaliantNumberDecimalSeparator);
                    }
                    catch (ArgumentException ex)
                    {
                        throw ExceptionHelper.CreateArgumentException("not corrected mask text.", ex, true);
                    }
                }
                else
                {
                    _maskDigit = 0;
                }
            }
        }

        [TypeConverter(typeof(StringConverter))]
        [DefaultValue(int.MinValue)]
        public object MaxValue { get; set; }

        [TypeConverter(typeof(StringConverter))]
        [DefaultValue(int.MaxValue)]
        public object MinValue { get; set; }

        /// <summary>
        /// 表示桁数で値を丸めるか
        /// </summary>
        public Boolean IsRoundDigit { get; set; }

        /// <summary>
        /// 範囲外のときエラー表示に刻み幅を入れるか
        /// </summary>
        [DefaultValue(true)]
        public Boolean IsShowStepInError { get; set; }

        [DefaultValue("")]
        public string ErrorText
        {
            get
            {
                // ErrorText reads and writes the ErrorProvider message for this control, so the
                // validation methods and UpdateValue overwrite whatever was set here.
                return _errorProvider.GetError(this);
            }
            set
            {
                _errorProvider.SetError(this, value);
            }
        }
        #endregion

        #region Public method

        /// <summary>
        /// 範囲チェック
        /// </summary>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <returns>True:正常 False:異常</returns>
        public bool ValidateValue(object minValue, object maxValue)
        {
            bool validated = false;

            // Each bound is cast with 'as' to the nullable form of the current type. A bound boxed
            // as another type, e.g. an Int32 while NumericType is Double, becomes null and the
            // overload throws an ArgumentException. Any other NumericType returns false without
            // touching the error text.
            switch (this.NumericType)
            {
                case NumericType.Decimal:
                    validated = ValidateNumeric(minValue as Decimal?, maxValue as Decimal?);
                    break;
                case NumericType.Double:
                    validated = ValidateNumeric(minValue as Double?, maxValue as Double?);
                    break;
                case NumericType.Integer:
                    validated = ValidateNumeric(minValue as Int32?, maxValue as Int32?);
                    break;
            }

            return validated;
        }
        #endregion

        #region Private method

        /// <summary>
        /// 範囲チェック
        /// </summary>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>成功時true、失敗時false</returns>
        private bool ValidateNumeric(Decimal? min, Decimal? max)
        {
            bool validated = false;

            // Decimal ranges report a step of 1 in the message.
            Double step = 1;

            if (min.HasValue && max.HasValue)
            {
                // Reading Value parses Text again. Text that fails to parse leaves value null and
                // gets the same range message as an out-of-range number.
                Decimal? value = Value as Decimal?;

                if (value.HasValue)
                {
                    // Both ends are inclusive: with min 0 and max 10, both 0 and 10 pass.
                    if (min <= value && value <= max)
                    {
                        validated = true;

                        _errorProvider.SetError(this, string.Empty);
                    }
                    else
                    {
                        validated = false;

                        _errorProvider.SetError(this, string.Format(Properties.Resources.InvalidRangeWithStep, min, max, step));
                    }
                }
                else
                {
                    _errorProvider.SetError(this, string.Format(Properties.Resources.InvalidRangeWithStep, min, max, step));
                    validated = false;
                }
            }
            else
            {
                throw ExceptionHelper.CreateArgumentException(string.Format("argument is not same type as NumericType{0}", NumericType), true);
            }

            return validated;
        }

        /// <summary>
        /// 範囲チェック
        /// </summary>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>成功時true、失敗時false</returns>
        private bool ValidateNumeric(Int32? min, Int32? max)
        {
            bool validated = false;

            // Integer ranges report a step of 1 in the message.
            Double step = 1;

            string message = Properties.Resources.InvalidRangeWithStep;

            if (min.HasValue && max.HasValue)
            {
                Int32? value = Value as Int32?;

                if (value.HasValue)
                {
                    if (min <= value && value <= max)
                    {
                        validated = true;

                        _errorProvider.SetError(this, String.Empty);
                    }
                    else
                    {
                        validated = false;

                        _errorProvider.SetError(this, String.Format(message, min, max, step));
                    }
                }
                else
                {
                    _errorProvider.SetError(this, String.Format(message, min, max, step));
                    validated = false;
                }
            }
            else
            {
                throw ExceptionHelper.CreateArgumentException(string.Format("argument is not same type as NumericType{0}", this.NumericType), true);
            }

            return validated;
        }

        /// <summary>
        /// 範囲チェック
        /// </summary>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>成功時true、失敗時false</returns>
        private bool ValidateNumeric(Double? min, Double? max)
        {
            Boolean validated = false;

            // The step is one unit in the last mask digit: with _maskDigit 2 it is 10^-2 = 0.01.
            Double step = Math.Pow(TEN, -1 * _maskDigit);

            string message = Properties.Resources.InvalidRangeWithStep;

            // Bounds in the message use the mask's digit count, e.g. a min of 0 with two digits
            // prints as 0.00.
            string format = "{0:f" + _maskDigit + "}";
            if (IsShowStepInError == false)
            {
                // When the step is not shown, a different resource message is used and the bounds
                // use default formatting.
                message = Properties.Resources.InvalidRangeWithNoStep;
                format = "{0}";
            }

            // 範囲チェックは荒く
            if (min.HasValue && max.HasValue)
            {
                Double? value = Value as Double?;

                if (value.HasValue)
                {
                    // Counts the fractional digits in the value's culture-formatted text, e.g.
                    // 1.234 gives 3.
                    Int32 valueDigit = GetDigit(value.ToString(), _numberDecimalSeparator);

                    // Both comparisons allow a margin of LC_Constant.DoubleEpsilon, so a value
                    // outside a bound by less than that margin still passes.
                    if ((min - value) < LC_Constant.DoubleEpsilon &&
                       (value - max) < LC_Constant.DoubleEpsilon)
                    {
                        //丸めない場合は詳細にチェックする
                        if (IsRoundDigit == false && _maskDigit < valueDigit)
                        {
                            // This branch runs when rounding is off and the value has more digits
                            // than the mask allows. With two mask digits, 1.234 is inside the
                            // range but still fails here.
                            validated = false;

                            _errorProvider.SetError(this, String.Format(message, string.Format(format, min), string.Format(format, max), step));
                        }
                        else
                        {
                            validated = true;

                            _errorProvider.SetError(this, String.Empty);
                        }
                    }
                    else
                    {
                        validated = false;

                        _errorProvider.SetError(this, String.Format(message, string.Format(format, min), string.Format(format, max), step));
                    }
                }
                else
                {
                    _errorProvider.SetError(this, String.Format(message, string.Format(format, min), string.Format(format, max), step));
                    validated = false;
                }
            }
            else
            {
                throw ExceptionHelper.CreateArgumentException(String.Format("argument is not same type as NumericType {0}", this.NumericType), true);
            }

            return validated;
        }

        /// <summary>
        /// 保持している値を画面表示用テキストへ反映
        /// </summary>
        private void SetText()
        {
            // A null value clears the text. The branches below also reset _value to null when its
            // boxed type differs from NumericType.
            if (_value == null)
            {
                this.Text = string.Empty;
                return;
            }

            switch (this.NumericType)
            {
                case NumericType.Decimal:
                    Decimal? decimalValue = _value as Decimal?;
                    if (decimalValue.HasValue)
                    {
                        this.Text = string.Format("{0}", decimalValue);
                    }
                    else
                    {
                        this.Text = string.Empty;
                        _value = null;
                    }
                    break;

                case NumericType.Double:
                    Double? doubleValue = _value as Double?;
                    if (doubleValue.HasValue)
                    {
                        //丸める場合（ViewとModelを同じ状態にする場合）
                        if (IsRoundDigit)
                        {
                            Double roundValue = (Double)doubleValue;
                            // Rounds half away from zero through Decimal, e.g. 2.345 with two
                            // digits becomes 2.35. Only the displayed number is rounded; _value
                            // keeps the unrounded one.
                            MathRound(ref roundValue, _maskDigit);
                            doubleValue = roundValue;
                        }

                        // The fixed-point format pads or cuts to _maskDigit digits, e.g. f2 shows
                        // 1.5 as 1.50.
                        string format = "{0:f" + _maskDigit + "}";
                        this.Text = string.Format(format, doubleValue);
                    }
                    else
                    {
                        this.Text = string.Empty;
                        _value = null;
                    }
                    break;

                case NumericType.Integer:
                    Int32? intValue = _value as Int32?;
                    if (intValue.HasValue)
                    {
                        this.Text = string.Format("{0}", intValue);
                    }
                    else
                    {
                        this.Text = string.Empty;
                        _value = null;
                    }
                    break;

                default:
                    this.Text = string.Empty;
                    _value = null;
                    break;
            }

            return;
        }

        /// <summary>
        /// 画面上のテキストをobject型として更新
        /// </summary>
        private void UpdateValue()
        {
            // Each branch parses Text with the current culture. On success it clears the error
            // text; on failure it sets _value to null. Any other NumericType leaves _value
            // unchanged.
            switch (this.NumericType)
            {
                case NumericType.Decimal:
                    Decimal decimalValue = 0;
                    // Only a leading sign and a decimal point are allowed, so surrounding spaces
                    // or group separators make the parse fail. On success the text is rewritten in
                    // the parsed form.
                    if (Decimal.TryParse(
                            this.Text
                            , NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign
                            , null
                            , out decimalValue)
                       )
                    {
                        _errorProvider.SetError(this, String.Empty);

                        _value = decimalValue;
                        this.Text = decimalValue.ToString();
                        return;
                    }
                    else
                    {
                        _value = null;
                    }
                    break;

                case NumericType.Double:
                    Double doubleValue = 0;
                    // Uses the default Float and AllowThousands styles and leaves the text as
                    // typed. Formatting to the mask's digits happens only in SetText or on Leave.
                    if (Double.TryParse(this.Text, out doubleValue))
                    {
                        _errorProvider.SetError(this, String.Empty);

                        _value = doubleValue;
                        return;
                    }
                    else
                    {
                        _value = null;
                    }
                    break;

                case NumericType.Integer:
                    Int32 intValue = 0;
                    // AllowDecimalPoint lets "12.0" parse as 12, but "12.5" fails because Int32
                    // parsing accepts only zero fractional digits. On success the text is
                    // rewritten as "12".
                    if (Int32.TryParse(this.Text
                                     , NumberStyles.AllowLeadingWhite
                                    | NumberStyles.AllowTrailingWhite
                                    | NumberStyles.AllowLeadingSign
                                    | NumberStyles.AllowDecimalPoint
                                     , null
                                     , out intValue))
                    {
                        _errorProvider.SetError(this, String.Empty);

                        _value = intValue;
                        this.Text = intValue.ToString();
                    }
                    else
                    {
                        _value = null;
                    }
                    break;

                default:
                    return;
            }

            return;
        }

        /// <summary>
        /// 数値文字列から小数点以下の桁数を取得
        /// </summary>
        /// <param name="valueText">数値文字列</param>
        /// <param name="numberDecimalSeparetor">数値の小数点</param>
        /// <returns>小数点以下の桁数</returns>
        private Int32 GetDigit(String valueText, String numberDecimalSeparetor)
        {
            Int32 maskDigit = 0;

            // Empty text throws instead of returning 0.
            if (string.IsNullOrEmpty(valueText) == false)
            {
                // Splitting "1.25" on the separator gives "1" and "25", and the length of the
                // second piece is the digit count.
                String[] value = valueText.Split(new[] { numberDecimalSeparetor }, StringSplitOptions.None);

                //小数点あり
                if (value.Length == DIGIT_COUNT)
                {
                    maskDigit = value[1].Length;
                }
                else if (value.Length == 1)
                {
                    maskDigit = 0;
                }
                else
                {
                    throw ExceptionHelper.CreateArgumentException("not corrected double text.", true);
                }
            }
            else
            {
                throw ExceptionHelper.CreateArgumentException("not corrected double text.", true);
            }

            return maskDigit;
        }

        private void CalvetixNumericEditor_Leave(object sender, EventArgs e)
        {
            // Only Double values are adjusted when the control loses focus. Reading Value first
            // parses the typed text again.
            if (NumericType == NumericType.Double)
            {
                Double? value = Value as Double?;
                //丸める場合（ViewとModelを同じ状態にする場合）
                if(value.HasValue)
                {
                    Double roundValue = (Double)value;
                    MathRound(ref roundValue, _maskDigit);
                    // With IsRoundDigit, the rounded number replaces _value and is formatted
                    // again, e.g. 3.14159 with two digits becomes 3.14 in both value and text.
                    if (IsRoundDigit)
                    {
                        value = roundValue;
                        _value = value;
                        SetText();
                    }
                    else
                    {
                        // Without rounding, text with fewer digits than the mask is padded, e.g.
                        // 1.5 with two digits shows 1.50. Text with more digits is left for
                        // ValidateNumeric to reject.
                        Int32 valueDigit = GetDigit(value.ToString(), _numberDecimalSeparator);
                        if (valueDigit < _maskDigit)
                        {
                            //桁数が足りない場合は表示桁数まで埋める
                            String format = "{0:f" + _maskDigit + "}";
                            this.Text = String.Format(format, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 倍精度浮動小数点数を指定された小数点以下の桁数に、丸めます
        /// </summary>
        /// <param name="value">丸める倍精度浮動小数点数</param>
        /// <param name="decimals">戻り値の小数点以下の桁数</param>
        /// <returns>成功したかどうか</returns>
        public static bool MathRound(ref Double value, Int32 decimals)
        {
            bool ret = false;
            try
            {
                // Converting through Decimal rounds on the decimal form, with midpoints going away
                // from zero. NaN, infinities or magnitudes beyond Decimal's range throw, which
                // leaves -1 and a false result.
                value = (Double)Decimal.Round((Decimal)value, decimals, MidpointRounding.AwayFromZero);
                ret = true;
            }
            catch (Exception)
            {
                value = -1;
            }
            return ret;
        }

        /// <summary>
        /// 倍精度浮動小数点数を整数に、丸めます
        /// </summary>
        /// <param name="value">丸める倍精度浮動小数点数</param>
        /// <returns>成功したかどうか</returns>
        public static bool MathRound(Double value, out Int32 roundValue)
        {
            bool ret = false;
            try
            {
                // Rounds to a whole number away from zero, e.g. 2.5 gives 3 and -2.5 gives -3. A
                // result outside the Int32 range also throws and yields -1.
                roundValue = (Int32)Decimal.Round((Decimal)value, 0, MidpointRounding.AwayFromZero);
                ret = true;
            }
            catch (Exception)
            {
                roundValue = -1;
            }
            return ret;
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent inside components, so it is disposed along with that
        /// container.
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the ErrorProvider registered in it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalvetixNumericEditor));
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // CalvetixNumericEditor
            // 
            this.MaxLength = 15;
            resources.ApplyResources(this, "$this");
            this.Leave += new System.EventHandler(this.CalvetixNumericEditor_Leave);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
