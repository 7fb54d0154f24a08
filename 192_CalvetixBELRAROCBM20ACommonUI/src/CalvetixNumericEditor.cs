// ******************************************************************
// ユーザコントロール
// * 名称：NumericEditor
// * バージョン：1.0.0
// ******************************************************************
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Globalization;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonUI.Properties;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// クラスの定義
    /// </summary>
    public class CalvetixNumericEditor : UltraTextEditor
    {
        /// <summary>
        /// フィールドの定義
        /// </summary>
        #region フィールド

        /// <summary>
        /// 小数点以下の最大桁数
        /// </summary>
        private static readonly int MAX_DIGIT = 15;

        /// <summary>
        /// 小数点で分割したときの要素数
        /// </summary>
        private static readonly int DIGIT_COUNT = 2;

        /// <summary>
        /// ステップ計算の基数
        /// </summary>
        private static readonly int TEN = 10;

        /// <summary>
        /// 実際の値を保持する
        /// </summary>
        private object _value;

        /// <summary>
        /// Digit情報を保持する
        /// </summary>
        private int _maskDigit = MAX_DIGIT;

        /// <summary>
        /// マスクを保持する
        /// </summary>
        private string _maskInput = string.Empty;

        /// <summary>
        /// 数値設定文字
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;

        /// <summary>
        /// 固定値の数値設定文字
        /// </summary>
        private string InvaliantNumberDecimalSeparator = CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;

        #endregion

        /// <summary>
        /// プロパティの定義
        /// </summary>
        #region プロパティ

        /// <summary>
        /// 数値の種別
        /// 整数Integer/実数Double/固定少数点Decimal
        /// </summary>
        [DefaultValue(NumericType.Integer)]
        public NumericType NumericType
        {
            get;
            set;
        }

        /// <summary>
        /// 数値を設定する
        /// </summary>
        [Browsable(true)]
        public object Value
        {
            // NumericType is read on every call of SetText, UpdateValue, ValidateValue and the
            // Leave handler. Changing it after a value is set does not convert the stored value;
            // the next read of Value re-parses Text as the new type.
            get
            {
                // テキストから値を取得する
                UpdateValue();

                return _value;
            }

            // The boxed type given here must match NumericType exactly, or SetText blanks the box
            // and drops the value. For example, an int 5 given while NumericType is Double is
            // cleared.
            set
            {
                // 値を保持する
                _value = value;

                // テキストを設定する
                SetText();
            }
        }

        /// <summary>
        /// プロンプト文字を取得または設定します。
        /// </summary>
        [DefaultValue('_')]
        public char PromptChar
        {
            get;
            set;
        }

        /// <summary>
        /// TabKeyを押したときの移動先コントロールの種別
        /// </summary>
        [DefaultValue(MaskedEditTabNavigation.NextSection)]
        public Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation TabNavigation
        {
            get;
            set;
        }

        /// <summary>
        /// マスク文字列を取得または設定します。
        /// <remarks>
        /// 例）".##"
        /// </remarks></summary>
        [DefaultValue("")]
        public string MaskInput
        {
            get
            {
                return _maskInput;
            }

            set
            {
                _maskInput = value;
                // The mask is split on the invariant "." to count the decimal places: ".##" gives
                // 2, "###" gives 0, and null or empty gives 0. Only the number of characters after
                // the dot matters; what they are is not checked.
                if (!string.IsNullOrEmpty(MaskInput))
                {
                    try
                    {
                        // A mask with two or more dots makes GetDigit throw. If that is an
                        // ArgumentException, a new exception with the mask message is thrown. By
                        // then _maskInput already holds the new text, while _maskDigit keeps its
                        // previous count.
                        _maskDigit = GetDigit(_maskInput, InvaliantNumberDecimalSeparator);
                    }
                    catch (ArgumentException e)
                    {
                        throw ExceptionHelper.CreateArgumentException("not corrected mask text.", e, true);
                    }
                }
                else
                {
                    _maskDigit = 0;
                }
            }
        }

        /// <summary>
        /// 入力可能な最大値を指定します。
        /// </summary>
        [TypeConverter(typeof(StringConverter))]
        [DefaultValue(int.MinValue)]
        public object MaxValue
        {
            get;
            set;
        }

        /// <summary>
        /// 入力可能な最小値を指定します。
        /// </summary>
        [TypeConverter(typeof(StringConverter))]
        [DefaultValue(int.MaxValue)]
        public object MinValue
        {
            get;
            set;
        }

        /// <summary>
        /// 入力したデータを数値情報の、小数点以下の桁数に丸めて保持するかを設定します。
        /// </summary>
        public bool IsRoundDigit
        {
            // When true, SetText and the Leave handler round double values to _maskDigit places,
            // and double validation skips its decimal-count check. It has no effect on Decimal or
            // Integer.
            get;
            set;
        }

        /// <summary>
        /// エラー時のメッセージに MaskDigit の情報を付けるかの値を設定します。
        /// </summary>
        [DefaultValue(true)]
        public bool IsShowStepInError
        {
            // Only the double validation reads this flag, to choose the message and the format of
            // the bounds. Decimal and Integer errors always use the step message.
            get;
            set;
        }

        /// <summary>
        /// エラーとして表示する文字列を取得または設定します。
        /// </summary>
        [DefaultValue("")]
        public string ErrorText
        {
            get
            {
                // The text is held by the ErrorProvider that InitializeComponent creates.
                // Validation and successful parses in UpdateValue write to the same provider, so
                // they replace anything set through this property.
                return _errorProvider.GetError(this);
            }

            set
            {
                _errorProvider.SetError(this, value);
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalvetixNumericEditor()
        {
            // This must run before anything else, because it creates _errorProvider and hooks the
            // Leave handler.
            InitializeComponent();

            var customCulture = CultureInfo.CurrentCulture;
            // The separator is captured once here and later used by GetDigit to count decimals in
            // a double's text form. A culture change after construction is not picked up.
            _numberDecimalSeparator = customCulture.NumberFormat.NumberDecimalSeparator;

            // 初期値設定
            PromptChar = ' ';
            NumericType = NumericType.Integer;
            TabNavigation = MaskedEditTabNavigation.NextControl;

            // An empty mask sets _maskDigit to 0, replacing the initial MAX_DIGIT. Until MaskInput
            // is set, a Double editor therefore displays whole numbers, and with rounding off it
            // rejects any typed decimals.
            MaskInput = string.Empty;

            IsShowStepInError = true;
            _value = null;

            // 文字列を右寄せ
            this.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
        }

        /// <summary>
        /// 入力した値をチェックする
        /// </summary>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <returns>入力値が問題なければtrue、それ以外はfalse</returns>
        public bool ValidateValue(object minValue, object maxValue)
        {
            var isValid = false;

            // Each case casts with as, which succeeds only when the boxed type matches
            // NumericType. With NumericType Double, ValidateValue(0, 100) passes two boxed ints,
            // both become null, and the overload throws. A NumericType matching no case returns
            // false.
            switch (NumericType)
            {
                case NumericType.Decimal:
                    isValid = ValidateNumeric(minValue as decimal?, maxValue as decimal?);
                    break;
                case NumericType.Double:
                    isValid = ValidateNumeric(minValue as double?, maxValue as double?);
                    break;
                case NumericType.Integer:
                    isValid = ValidateNumeric(minValue as int?, maxValue as int?);
                    break;
            }
   
            return isValid;
        }

        /// <summary>
        /// 入力した値をチェックする
        /// </summary>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>入力値が問題なければtrue、それ以外はfalse</returns>
        private bool ValidateNumeric(decimal? min, decimal? max)
        {
            var isValid = false;
            
            // ステップは1.0固定とする
            double maskStep = 1.0;
            // A null bound means the caller's object was not a decimal, so the method throws
            // instead of validating.
            if (min.HasValue && max.HasValue)
            {
                // Value re-parses Text as a decimal. Text that does not parse, including an empty
                // box, gives null and is reported with the range message.
                decimal? value = Value as decimal?;
                if (value.HasValue)
                {
                    // Both bounds are inclusive: with min 0 and max 10, both 0 and 10 pass and
                    // 10.01 fails.
                    if (min <= value && value <= max)
                    {
                        isValid = true;
                        _errorProvider.SetError(this, string.Empty);
                    }
                    else
                    {
                        isValid = false;
                        _errorProvider.SetError(
                            this,
                            string.Format(Properties.Resources.InvalidRangeWithStep, min, max, maskStep));
                    }
                }
                else
                {
                    _errorProvider.SetError(
                        this, 
                        string.Format(Properties.Resources.InvalidRangeWithStep, min, max, maskStep));
                    isValid = false;
                }
            }
            else
            {
                throw ExceptionHelper.CreateArgumentException(
                    string.Format("argument is not same type as NumericType{0}", NumericType), true);
            }

            return isValid;
        }

        /// <summary>
        /// 入力した値をチェックする
        /// </summary>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>入力値が問題なければtrue、それ以外はfalse</returns>
        private bool ValidateNumeric(int? min, int? max)
        {
            var isValid = false;

            // ステップは1.0固定とする
            double maskStep = 1.0;

            string message = Properties.Resources.InvalidRangeWithStep;

            if (min.HasValue && max.HasValue)
            {
                // Value re-parses Text as an integer, where a decimal point is accepted only with
                // zero fractional digits. So "12.0" passes as 12, while "12.5" fails to parse and
                // gets the range message.
                int? value = Value as int?;
                if (value.HasValue)
                {
                    if (min <= value && value <= max)
                    {
                        isValid = true;
                        _errorProvider.SetError(this, string.Empty);
                    }
                    else
                    {
                        isValid = false;
                        _errorProvider.SetError(
                            this,
                            string.Format(message, min, max, maskStep));
                    }
                }
                else
                {
                    _errorProvider.SetError(
                        this,
                        string.Format(message, min, max, maskStep));
                    isValid = false;
                }
            }
            else
            {
                throw ExceptionHelper.CreateArgumentException(
                    string.Format("argument is not same type as NumericType{0}", NumericType), true);
            }

            return isValid;
        }

        /// <summary>
        /// 入力した値をチェックする
        /// </summary>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>入力値が問題なければtrue、それ以外はfalse</returns>
        private bool ValidateNumeric(double? min, double? max)
        {
            var isValid = false;
            // The step is one unit in the last allowed decimal: _maskDigit 2 gives 0.01, and 0
            // gives 1.
            var maskStep = Math.Pow(TEN, -1 * _maskDigit);

            var message = Properties.Resources.InvalidRangeWithStep;
            // Bounds are printed with exactly _maskDigit decimals. For example, min 0 and max 1.5
            // with _maskDigit 2 appear as 0.00 and 1.50.
            var format = "{0:f" + _maskDigit + "}";

            // The alternative message takes the bounds in their default form. maskStep is still
            // passed as the third argument.
            if (!IsShowStepInError)
            {
                message = Properties.Resources.InvalidRangeWithNoStep;
                format = "{0}";
            }

            if (min.HasValue && max.HasValue)
            {
                double? value = Value as double?;
                if (value.HasValue)
                {
                    // Decimals are counted on the current culture's text form of the parsed value,
                    // so 1.234 gives 3. This count is used only below, when rounding is off.
                    int realValueDigit = GetDigit(value.ToString(), _numberDecimalSeparator);
                    double? minValue = min - value;
                    // The lower bound is checked as a difference against LC_Constant.DoubleEpsilon
                    // rather than as an exact comparison. A value below min by less than that
                    // epsilon still passes.
                    if (minValue < LC_Constant.DoubleEpsilon)
                    {
                        double? maxValue = value - max;
                        // The same tolerance applies above: a value may exceed max by less than
                        // the epsilon.
                        if (maxValue < LC_Constant.DoubleEpsilon)
                        {
                            // With rounding off, typing more decimals than the mask allows fails
                            // even inside the range. With _maskDigit 2, 1.234 is rejected and 1.2
                            // passes. With rounding on, the decimal count is not checked here.
                            if (!this.IsRoundDigit)
                            {
                                if (_maskDigit < realValueDigit)
                                {
                                    isValid = false;
                                    _errorProvider.SetError(
                                        this,
                                        string.Format(message, string.Format(format, min), string.Format(format, max), maskStep));
                                    // Returning here keeps the success path below from clearing
                                    // the error just set.
                                    return isValid;
                                }
                            }
                            isValid = true;
                            _errorProvider.SetError(this, string.Empty);
                        }
                        else
                        {
                            isValid = false;
                            _errorProvider.SetError(
                                this,
                                string.Format(message, string.Format(format, min), string.Format(format, max), maskStep));
                        }
                    }
                    else
                    {
                        isValid = false;
                        _errorProvider.SetError(
                            this,
                            string.Format(message, string.Format(format, min), string.Format(format, max), maskStep));
                    }
                }
                else
                {
                    _errorProvider.SetError(
                    this,
                    string.Format(message, string.Format(format, min), string.Format(format, max), maskStep));
                    isValid = false;
                }
            }
            else
            {
                throw ExceptionHelper.CreateArgumentException(
                    string.Format("argument is not same type as NumericType {0}", NumericType), true);
            }

            return isValid;
        }

        /// <summary>
        /// テキストに値を設定する
        /// </summary>
        private void SetText()
        {
            // A null value blanks the box.
            if (_value == null)
            {
                Text = string.Empty;
                return;
            }

            // A case accepts _value only when its boxed type matches NumericType. On a mismatch,
            // or for an unrecognised NumericType, both Text and _value are cleared.
            switch (NumericType)
            {
                case NumericType.Decimal:
                    decimal? decValue = _value as decimal?;
                    if (decValue.HasValue)
                    {
                        Text = string.Format("{0}", decValue);
                    }
                    else
                    {
                        Text = string.Empty;
                        _value = null;
                    }

                    break;

                case NumericType.Double:
                    double? doubleValue = _value as double?;
                    if (doubleValue.HasValue)
                    {
                        // Rounding away from zero is done on a local copy, so _value keeps the
                        // unrounded double. Because the getter re-parses Text, the next read
                        // returns the displayed number: with _maskDigit 2, 1.235 shows 1.24 and
                        // Value then reads 1.24.
                        if (IsRoundDigit)
                        {
                            double value = doubleValue.Value;
                            MathRound(ref value, _maskDigit);
                            doubleValue = value;
                        }

                        // Even with rounding off, the fixed-point format shows exactly _maskDigit
                        // decimals, so 1.5 with _maskDigit 2 shows 1.50.
                        string format = "{0:f" + _maskDigit + "}";
                        Text = string.Format(format, doubleValue);
                    }
                    else
                    {
                        Text = string.Empty;
                        _value = null;
                    }

                    break;

                case NumericType.Integer:
                    int? intValue = _value as int?;
                    if (intValue.HasValue)
                    {
                        Text = string.Format("{0}", intValue);
                    }
                    else
                    {
                        Text = string.Empty;
                        _value = null;
                    }

                    break;
                default:
                    Text = string.Empty;
                    _value = null;
                    break;
            }
        }

        /// <summary>
        /// Textから値を取得し、値がある場合はTextを更新する
        /// </summary>
        private void UpdateValue()
        {
            // An unrecognised NumericType leaves _value as it was. A failed parse sets _value to
            // null but leaves any existing error icon in place; only a successful parse clears it.
            switch (NumericType)
            {
                case NumericType.Decimal:
                    decimal decValue = new decimal();
                    // A leading sign and a decimal point are accepted; surrounding spaces are
                    // rejected and clear the value.
                    bool isConverted =
                        decimal.TryParse(
                            Text,
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign,
                            null,
                            out decValue);

                    if (isConverted)
                    {
                        _errorProvider.SetError(this, string.Empty);
                        _value = decValue;
                        // Writing the parsed number back normalises the text into the current
                        // culture's form, so "-005.50" becomes "-5.50".
                        Text = decValue.ToString();
                    }
                    else
                    {
                        _value = null;
                    }

                    break;
                case NumericType.Double:
                    double doubleValue = 0;
                    // The default styles of the current culture are used, which accept surrounding
                    // spaces, an exponent and group separators. Text is not rewritten here;
                    // formatting to _maskDigit places is left to SetText and the Leave handler.
                    bool isConvert = double.TryParse(Text, out doubleValue);
                    if (isConvert)
                    {
                        _errorProvider.SetError(this, string.Empty);
                        _value = doubleValue;
                    }
                    else
                    {
                        _value = null;
                    }

                    break;

                case NumericType.Integer:
                    int intValue = 0;
                    // Unlike Decimal, surrounding spaces are accepted here. A number outside the
                    // int range fails and clears the value. On success, " 12.0 " becomes 12 and
                    // the text is rewritten as "12".
                    isConverted =
                        int.TryParse(
                            Text,
                            NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite
                            | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                            null,
                            out intValue);

                    if (isConverted)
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
        /// 指定された値の小数点以下の桁数を取得する
        /// </summary>
        /// <param name="valueText">指定する値</param>
        /// <param name="numberDecimalSeparetor">文字列表記</param>
        /// <returns>小数点以下の桁数</returns>
        private int GetDigit(string valueText, string numberDecimalSeparetor)
        {
            int digit = 0;

            if (!string.IsNullOrEmpty(valueText))
            {
                // The characters after the separator are counted without being checked: "1.25"
                // with "." gives 2, "1." gives 0, and "125" gives 0. "1.2.5", null or empty text
                // all throw. MaskInput passes the invariant "", while validation and Leave pass
                // the current culture's separator.
                string[] digitArray = valueText.Split(new string[] { numberDecimalSeparetor }, StringSplitOptions.None);
                if (digitArray.Length == DIGIT_COUNT)
                {
                    digit = digitArray[1].Length;
                }
                else if (digitArray.Length == 1)
                {
                    digit = 0;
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

            return digit;
        }

        /// <summary>
        /// フォーカスが外れた時にテキストを整える
        /// 桁数を指定した値にする
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void CalvetixNumericEditor_Leave(object sender, EventArgs e)
        {
            // Only Double editors are reformatted on leaving. Decimal and Integer text is
            // normalised whenever Value is read and parses.
            if (NumericType != NumericType.Double)
            {
                return;
            }

            // Reading Value parses the text; if it does not parse, the box is left as typed.
            var value = Value as double?;
            if (value.HasValue)
            {
                double doubleValue = value.Value;
                MathRound(ref doubleValue, _maskDigit);

                // With rounding on, the rounded number becomes the value and SetText rewrites the
                // text. For example, _maskDigit 2 turns 1.234 into 1.23.
                if (IsRoundDigit)
                {
                    value = doubleValue;
                    _value = value;
                    this.SetText();
                }
                else
                {
                    int realValueDigit = GetDigit(value.ToString(), _numberDecimalSeparator);
                    // With rounding off, text with fewer decimals than the mask is padded, so 1.5
                    // becomes 1.50 for _maskDigit 2. Text with more decimals is kept as typed, and
                    // the double validation reports it.
                    if (realValueDigit < _maskDigit)
                    {
                        string format = "{0:f" + _maskDigit + "}";
                        Text = string.Format(format, value);
                    }
                }
            }
        }

        #region メソッド

        /// <summary>
        /// double値を四捨五入する
        /// </summary>
        /// <param name="value">指定したdouble値</param>
        /// <param name="decimals">小数点以下の桁数を指定する</param>
        /// <returns>真：成功、偽：処理結果が失敗した場合</returns>
        public static bool MathRound(ref double value, int decimals)
        {
            bool result = false;
            // Rounding goes through decimal so that halves round away from zero. With decimals 2,
            // 2.345 becomes 2.35, and with 0, -2.5 becomes -3. NaN, infinity, magnitudes beyond
            // decimal's range, or decimals outside 0 to 28 throw and are caught below.
            try
            {
                // 四捨五入
                value = (double)Decimal.Round((decimal)value, decimals, MidpointRounding.AwayFromZero);

                // 成功したら、
                result = true;
            }
            catch (Exception)
            {
                // 失敗時はデフォルト値
                value = -1;
            }

            // On failure the value is overwritten with -1 and false is returned. Only the return
            // value tells a failure apart from a genuine -1.
            return result;
        }

        /// <summary>
        /// double値を四捨五入して整数にする
        /// </summary>
        /// <param name="value">指定したdouble値</param>
        /// <param name="roundValue">指定したdouble値により請求された値</param>
        /// <returns>真：成功、偽：処理結果が失敗した場合</returns>
        public static bool MathRound(double value, out int roundValue)
        {
            bool result = false;
            try
            {
                // This rounds away from zero to a whole number, so 2.5 gives 3 and -2.5 gives -3.
                // A result outside the int range throws on the cast and yields -1 with false.
                roundValue = (int)Decimal.Round((decimal)value, 0, MidpointRounding.AwayFromZero);
                result = true;
            }
            catch (Exception)
            {
                roundValue = -1;
            }

            return result;
        }

        #endregion

        #region Designer Codes
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// エラー表示
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the ErrorProvider, because InitializeComponent
            // created it inside that container.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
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
