/*
 * Backs a panel asking for one number: name and unit labels, a maximum text length, and a
 * CalvetixNumericEditorData that holds the value text and its range. SetValue chooses integer or
 * double mode and sets the range. GetValue reads the value text back and gives 0 when the mode
 * differs or the text does not parse. Every property set raises a change notification through
 * ViewModelBase.
 */
using System.Globalization;
using System.Windows.Input;

namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    /// <summary>
    /// パラメータ設定パネル(名称、数値、単位、OK/Cancel)の画面データ。ParamSettingUIと同じ手順で、
    /// Initialize で名称と単位、SetValue で値と範囲を設定し、IsValueValid なら GetValue で値を取り出します。
    /// </summary>
    public class ParameterSettingUIData : ViewModelBase
    {
        private string _parameterName;
        private string _parameterUnit;
        private int _maxLength;
        private readonly CalvetixNumericEditorData _numericEditorData = new CalvetixNumericEditorData();

        public string ParameterName
        {
            get { return _parameterName; }
            set { _parameterName = value; NotifyPropertyChanged("ParameterName"); }
        }

        public string ParameterUnit
        {
            get { return _parameterUnit; }
            set { _parameterUnit = value; NotifyPropertyChanged("ParameterUnit"); }
        }

        /// <summary> 入力できる最大文字数 </summary>
        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; NotifyPropertyChanged("MaxLength"); }
        }

        /// <summary>
        /// Read-only reference; the same instance lives as long as this object, so bindings to it
        /// stay valid.
        /// </summary>
        public CalvetixNumericEditorData NumericEditorData
        {
            get { return _numericEditorData; }
        }

        public bool IsValueValid
        {
            get { return _numericEditorData.IsValueValid; }
        }

        /// <summary>
        /// Both commands are supplied by the owner of the panel; this class never runs them.
        /// </summary>
        public ICommand OKButtonCommand { get; set; }
        public ICommand CancelButtonCommand { get; set; }

        public void Initialize(string name, string unit)
        {
            ParameterName = name;
            ParameterUnit = unit;
        }

        /// <summary>
        /// 整数の値と範囲を設定します。変換できない文字列は最小値になります。
        /// </summary>
        public void SetValue(string initValueText, int min, int max)
        {
            int initValue;
            if (!int.TryParse(initValueText, out initValue))
            {
                // Unparsable text, including empty text, falls back to min; a parsed value outside
                // min..max is passed on unchanged.
                initValue = min;
            }
            _numericEditorData.NumericType = CalvetixNumericEditorData.EnumNumericType.Integer;
            _numericEditorData.SetData(initValue, new UIKeyDescription<int>(min, max, min, 0));
        }

        /// <summary>
        /// 実数の値と範囲を設定します。桁数は刻み幅の小数点以下の桁数(0.05なら2)です。
        /// </summary>
        public void SetValue(string initValueText, double min, double max, double step)
        {
            double initValue;
            if (!double.TryParse(initValueText, out initValue))
            {
                initValue = min;
            }
            // Both the step text and the separator use the current culture. Example: step 0.05
            // gives "0.05" with the separator at index 1, so 4 - 1 - 1 = 2 digits; step 1 gives
            // "1" and 0 digits.
            string stepText = step.ToString();
            int pointIndex = stepText.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            int digit = pointIndex < 0 ? 0 : stepText.Length - pointIndex - 1;
            _numericEditorData.NumericType = CalvetixNumericEditorData.EnumNumericType.Double;
            _numericEditorData.SetData(initValue, new UIKeyDescription<double>(min, max, min, digit));
        }

        /// <summary> 整数でなければ0 </summary>
        public void GetValue(out int value)
        {
            // The explicit 0 is needed because when the type check fails, TryParse is never
            // called, yet the out parameter must still be assigned.
            if (_numericEditorData.NumericType != CalvetixNumericEditorData.EnumNumericType.Integer
                || !int.TryParse(_numericEditorData.Value, out value))
            {
                value = 0;
            }
        }

        /// <summary> 実数でなければ0 </summary>
        public void GetValue(out double value)
        {
            if (_numericEditorData.NumericType != CalvetixNumericEditorData.EnumNumericType.Double
                || !double.TryParse(_numericEditorData.Value, out value))
            {
                value = 0;
            }
        }
    }
}
