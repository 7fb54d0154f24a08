/*
 * Holds the text of one numeric input box, validates it as an integer, double or decimal against
 * range data from a UIKeyDescription, and exposes the result through IsValueValid. Callers set
 * NumericType, then call the matching SetData overload, which stores the description and
 * decimal-place count before writing Value. The Value setter then runs validation and raises
 * change notification. For doubles, the lost-focus command rounds or pads the text to the stored
 * decimal places, and two static MathRound helpers do away-from-zero rounding through decimal.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Calvetix.LCDriver.LCBaseUI.StatusTile;

namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    public class CalvetixNumericEditorData : ViewModelBase
    {
        private const int MAX_DIGIT = 15;
        private const string VALUEPROPERTY = "Value";
        /// <summary>
        /// Decimal-place count used for rounding and fixed-point formatting; it stays 15 until a
        /// SetData call replaces it with the description's DecimalPoint.
        /// </summary>
        private int _maskDigit = MAX_DIGIT;
        
        /// <summary>
        /// 現在のCultureの小数点の記号を保持する
        /// </summary>
        private readonly string _numberDecimalSeparator;

        /// <summary>
        /// InvariantCultureの小数点の記号を保持する
        /// </summary>
        private readonly string _invariantNumberDecimalSeparator;
              
        /// <summary>
        /// Only the description for the SetData overload last called is set, but ValidateValue
        /// picks one of the three by NumericType, so NumericType must agree with the overload used.
        /// </summary>
        private UIKeyDescription<int> _uiKeyDescriptionInt;
        private UIKeyDescription<double> _uiKeyDescriptionDouble;
        private UIKeyDescription<decimal> _uiKeyDescriptionDecimal;

        /// <summary>
        /// 入力値
        /// </summary>
        private string _value;

        public enum EnumNumericType
        {
            Integer,
            Double,
            Decimal
        }

        /// <summary>
        /// NumericTypeの初期化
        /// </summary>
        public CalvetixNumericEditorData()
        {
            _numberDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            _invariantNumberDecimalSeparator = System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;
            NumericType = EnumNumericType.Integer;
            IsShowStepInError = true;
            NumericEditorLostFocusCommand = new RelayCommand(OnNumericEditorLostFocus);
        }

        /// <summary>
        /// NumeicTypeプロパティ
        /// </summary>
        public EnumNumericType NumericType { get; set; }

        /// <summary>
        /// 数値丸め込みフラグ
        /// </summary>
        public bool IsRoundDigit { get; set; }
        
        /// <summary>
        /// ﾐｽ時に値を初期化するかどうか、falseなら初期化しない
        /// ｽﾃｯﾌﾟ実装時は、小数点4桁以上の場合があるので、ミス時に勝手に値を初期化しては正しい値を入力できないので、お客様の許可を取り、初期化しないように設定した。
        /// </summary>
        public bool IsShowStepInError { get; set; }
        
        /// <summary>
        /// 入力された値を保持するphisical property
        /// </summary>
        public string Value
        {
            get { return _value; }
            set
            {
                // Identical text returns early, so neither validation nor notification runs; a
                // SetData call with a new description but the same text therefore does not
                // revalidate.
                if (_value == value)
                {
                    return;
                }
                _value = value;
                
                // Validation runs before the notification, so listeners reacting to Value's change
                // already see IsValueValid for the new text.
                ValidateValue();

                NotifyPropertyChanged(VALUEPROPERTY);
            }
        }

        private bool _isValueValid = false;
        public bool IsValueValid
        {
            get
            {
                return _isValueValid;
            }
            set
            {
                if (_isValueValid == value)
                {
                    return;
                }
                _isValueValid = value;

                NotifyPropertyChanged("IsValueValid");
            }
        }

        public ICommand NumericEditorLostFocusCommand { get; set; }
              
        /// <summary>
        /// 入力値のバリデーションを実行し、結果をIsValueValidに反映する
        /// </summary>
        private void ValidateValue()
        {
            // Stays false if NumericType holds a value outside the three cases; the parsed results
            // are discarded and only the success flag is kept.
            bool valid = false;           

            switch (NumericType)
            {
                case EnumNumericType.Decimal:
                    decimal? resultDecimal;
                    valid = ValidateDecimalData(VALUEPROPERTY, _value, _uiKeyDescriptionDecimal, out resultDecimal);
                    break;

                case EnumNumericType.Double:
                    double? resultDouble;
                    valid = ValidateDoubleData(VALUEPROPERTY, _value, _uiKeyDescriptionDouble, out resultDouble, IsShowStepInError);
                    break;

                case EnumNumericType.Integer:
                    int? resultInt;
                    valid = ValidateIntData(VALUEPROPERTY, _value, _uiKeyDescriptionInt, out resultInt);
                    break;
            }

            IsValueValid = valid;
        }

        /// <summary>
        /// 入力値にセットする
        /// </summary>
        /// <param name="inputValue"></param>
        public void SetData(decimal inputValue, UIKeyDescription<decimal> uiKeyDescription)
        {
            // The description is stored before Value is assigned because the Value setter
            // validates against this field; ToString uses the current culture.
            _uiKeyDescriptionDecimal = uiKeyDescription;
            _maskDigit = uiKeyDescription.DecimalPoint;

            this.Value = inputValue.ToString();
        }

        public void SetData(double inputValue, UIKeyDescription<double> uiKeyDescription)
        {
            _uiKeyDescriptionDouble = uiKeyDescription;
            _maskDigit = uiKeyDescription.DecimalPoint;

            double inputValueTmp = inputValue;

            // Optional pre-rounding goes away from zero through decimal, e.g. 0.125 with
            // _maskDigit 2 becomes 0.13 before formatting.
            if (IsRoundDigit)
            {
                MathRound(ref inputValueTmp, _maskDigit);
            }
            // Builds a composite format such as "{0:f2}" when _maskDigit is 2, so 3.14159 becomes
            // "3.14" and 3 becomes "3.00", with the current culture's separator.
            string format = "{0:f" + _maskDigit + "}";

            Value = string.Format(format, inputValueTmp);
        }

        public void SetData(int inputValue, UIKeyDescription<int> uiKeyDescription)
        {
            _uiKeyDescriptionInt = uiKeyDescription;
            // DecimalPoint is 0 for any UIKeyDescription<int> built by its constructors, though
            // the property stays settable.
            _maskDigit = uiKeyDescription.DecimalPoint;

            this.Value = inputValue.ToString();
        }

        /// <summary>
        /// Bound through NumericEditorLostFocusCommand; only Double editors are touched, and text
        /// that double.TryParse with the current culture cannot read is left as typed.
        /// </summary>
        private void OnNumericEditorLostFocus()
        {
            if (NumericType != EnumNumericType.Double)
            {
                return;
            }

            double doubleVal;

            if (!double.TryParse(_value, out doubleVal))
            {
                return;
            }

            if (IsRoundDigit)
            {
                // Rounded text comes from ToString, so no trailing zeros are added: "1.23456" with
                // 2 places gives "1.23", while "1.2" stays "1.2".
                double rounded = doubleVal;
                MathRound(ref rounded, _maskDigit);
                Value = rounded.ToString();
                return;
            }
            else
            {
                // Rendered with the invariant culture so its separator matches the invariant
                // separator handed to GetDigit, whatever the user's culture is.
                string strValInvartCul = doubleVal.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // Text is rewritten only when GetDigit's count is below _maskDigit; in that branch
                // 1.5 at 3 places becomes "1.500", otherwise the typed text is kept unrounded.
                if (GetDigit(strValInvartCul, _invariantNumberDecimalSeparator) < _maskDigit)
                {
                    string format = "{0:f" + _maskDigit + "}";
                    Value = string.Format(format, doubleVal);
                }
            }
        }

        /// <summary>
        /// Rounds in place with MidpointRounding.AwayFromZero through decimal, e.g. 2.5 at 0 places
        /// gives 3 and -0.125 at 2 gives -0.13. If the cast or rounding throws (NaN, infinity, a
        /// magnitude beyond decimal, or decimals outside 0 to 28), value becomes -1 and false is
        /// returned; callers in this class ignore the flag.
        /// </summary>
        public static bool MathRound(ref double value, int decimals)
        {
            bool isSuccess = false;
            try
            {
                value = (double)Decimal.Round((decimal)value, decimals, MidpointRounding.AwayFromZero);
                isSuccess = true;
            }
            catch (Exception)
            {
                value = -1d;
            }
            return isSuccess;
        }

        /// <summary>
        /// Same rounding to a whole number, e.g. 2.5 gives 3 and -2.5 gives -3; a result outside
        /// the int range makes the decimal-to-int cast throw, giving -1 and false.
        /// </summary>
        public static bool MathRound(double value, out int roundValue)
        {
            bool isSuccess = false;
            try
            {
                roundValue = (int)Decimal.Round((decimal)value, 0, MidpointRounding.AwayFromZero);
                isSuccess = true;
            }
            catch (Exception)
            {
                roundValue = -1;
            }
            return isSuccess;
        }

    }
}
