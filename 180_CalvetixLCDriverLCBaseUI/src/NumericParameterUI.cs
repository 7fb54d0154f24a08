/*
 * One row of a settings form: a name label, a CalvetixNumericEditor and a unit label laid out left
 * to right. Type, decimal places and value are kept here, and ApplyValue pushes them into the
 * editor together by rebuilding the mask and converting the stored value to int or double. Reading
 * Value instead returns the editor's own parse of its text. HasError hands the editor range bounds
 * converted to that same type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// 装置点検設定の1行(名称、数値エディタ、単位)。Value/MinValue/MaxValue/InitializeValue は ParameterType の型(int/double)に
    /// そろえて扱い、範囲が未設定ならその型の全範囲です。
    /// </summary>
    public class NumericParameterUI : UserControl
    {
        /// <summary>
        /// Gap between the three parts and after the last one; half of it is the top offset of both
        /// labels.
        /// </summary>
        private const int SPACE = 6;
        private readonly UltraLabel _ultraLabelName = new UltraLabel();
        private readonly CalvetixNumericEditor _numericEditor = new CalvetixNumericEditor();
        private readonly UltraLabel _ultraLabelUnit = new UltraLabel();
        private NumericType _parameterType = NumericType.Integer;
        private int _decimalPoint;
        private object _value;

        public NumericParameterUI()
        {
            _ultraLabelName.AutoSize = true;
            _ultraLabelUnit.AutoSize = true;
            _numericEditor.Width = 80;
            Controls.Add(_ultraLabelName);
            Controls.Add(_numericEditor);
            Controls.Add(_ultraLabelUnit);
            Height = _numericEditor.Height + SPACE;
            LayoutRow();
        }

        public string Label
        {
            get { return _ultraLabelName.Text; }
            // The label's preferred width changes with its text, so the editor and unit are moved
            // after every change.
            set { _ultraLabelName.Text = value; LayoutRow(); }
        }

        public string Unit
        {
            get { return _ultraLabelUnit.Text; }
            set { _ultraLabelUnit.Text = value; LayoutRow(); }
        }

        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        /// <summary> Initialize で戻す値 </summary>
        public object InitializeValue { get; set; }

        public NumericType ParameterType
        {
            get { return _parameterType; }
            // Changing the type reapplies the stored value, so Value can be set before
            // ParameterType: Value 5 followed by ParameterType Double puts 5.0 into the editor.
            set { _parameterType = value; ApplyValue(); }
        }

        /// <summary> 小数点以下の桁数(実数のみ) </summary>
        public int DecimalPoint
        {
            get { return _decimalPoint; }
            set { _decimalPoint = value; ApplyValue(); }
        }

        public bool ReadOnly
        {
            get { return _numericEditor.ReadOnly; }
            set { _numericEditor.ReadOnly = value; }
        }

        /// <summary> 入力中の値(変換できなければnull) </summary>
        public object Value
        {
            get { return _numericEditor.Value; }
            // The raw value is kept in _value and reconverted whenever type or decimals change;
            // the getter never returns it.
            set { _value = value; ApplyValue(); }
        }

        /// <summary>
        /// 初期化値に戻します(初期化値がなければ何もしません)。
        /// </summary>
        public void Initialize()
        {
            if (InitializeValue == null) return;
            Value = InitializeValue;
            _numericEditor.ErrorText = string.Empty;
        }

        /// <summary>
        /// 入力値が範囲外・変換不可ならエラーを表示してtrueを返します。
        /// </summary>
        public bool HasError()
        {
            bool isDouble = _parameterType == NumericType.Double;
            // A missing bound becomes the full range of the type, e.g. int.MinValue to
            // int.MaxValue. Given bounds are converted by ToType so their type matches what
            // ValidateValue requires.
            object min = MinValue != null ? ToType(MinValue) : (isDouble ? (object)double.MinValue : int.MinValue);
            object max = MaxValue != null ? ToType(MaxValue) : (isDouble ? (object)double.MaxValue : int.MaxValue);
            return !_numericEditor.ValidateValue(min, max);
        }

        /// <summary>
        /// 1行の表示に要る幅
        /// </summary>
        public int GetMaxSize()
        {
            return _ultraLabelName.PreferredWidth + SPACE + _numericEditor.Width + SPACE + _ultraLabelUnit.PreferredWidth + SPACE;
        }

        private object ToType(object value)
        {
            // Convert.ToInt32 rounds a fractional value to the nearest integer, with halves going
            // to even, so 2.5 becomes 2. A value outside int's range throws OverflowException.
            return _parameterType == NumericType.Double ? (object)Convert.ToDouble(value) : Convert.ToInt32(value);
        }

        private void ApplyValue()
        {
            _numericEditor.NumericType = _parameterType;
            // Example: Double with DecimalPoint 3 gives the mask "n.nnn". Integer, or Double with
            // 0 decimals, gives "n", so DecimalPoint has no effect on integers.
            _numericEditor.MaskInput = (_parameterType == NumericType.Double && _decimalPoint > 0)
                ? "n." + new string('n', _decimalPoint) : "n";
            if (_value != null)
            {
                _numericEditor.Value = ToType(_value);
            }
        }

        private void LayoutRow()
        {
            _ultraLabelName.Location = new Point(0, SPACE / 2);
            _numericEditor.Location = new Point(_ultraLabelName.PreferredWidth + SPACE, 0);
            _ultraLabelUnit.Location = new Point(_numericEditor.Right + SPACE, SPACE / 2);
        }
    }
}
